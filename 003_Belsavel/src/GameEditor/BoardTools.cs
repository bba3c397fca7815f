/*
 * Editor brushes that each change one board slot's tile-slot properties when a touch moves over
 * it. Some set a flag, some add a property only when it is absent, and some replace or increment
 * an existing one. The chain brush toggles region membership and keeps a board-wide
 * region-to-chain map in step. Every tool here does its work in TouchMovedOnSlot, leaves
 * TouchUpOnSlot empty and returns false from UpdatesOnTouchUp; only the chain tool reads the
 * board, casting it to AppPuzzleBoard.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Game;
using Belsavel.Puzzle;
using System;
using System.Collections.Generic;

namespace Belsavel.GameEditor {
	/// <summary>
	/// Turns each touched slot into a Normal slot and sets DontFill on it; nothing in this brush
	/// ever clears the flag again.
	/// </summary>
	public class BoardToolTileSlotDontFill : IBoardTool {
		public BoardToolTileSlotDontFill() {
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
			slot.SlotType = TileSlot.Type.Normal;
			slot.DontFill = true;
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
		}

		public bool UpdatesOnTouchUp() {
			return false;
		}
	}

	/// <summary>
	/// General brush whose type and message are set from outside; each touched slot becomes Normal
	/// and gets a property built from that one configured message.
	/// </summary>
	public class BoardToolTileSlotProperty : IBoardTool {
		public TileSlotPropertyType type;
		public Belsavel.Core.Protobuf.ProtobufMessage message;

		public BoardToolTileSlotProperty() {
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
			slot.SlotType = TileSlot.Type.Normal;
			TileSlotProperty property = EditorTileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(this.type, this.message);
			slot.AddProperty(this.type, property);
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
		}

		public bool UpdatesOnTouchUp() {
			return false;
		}
	}

	public class BoardToolTileSlotPropertyButterfly : IBoardTool {
		public BoardToolTileSlotPropertyButterfly() {
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
			TileSlotPropertyButterfly butterfly = null;
			// A butterfly with an empty properties message is added only when the slot has none,
			// so dragging over it again leaves it unchanged.
			butterfly = slot.Property<TileSlotPropertyButterfly>(TileSlotPropertyType.Butterfly);
			if (butterfly == null) {
				TileSlotPropertiesMessage message = new TileSlotPropertiesMessage();
				TileSlotProperty property = EditorTileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(TileSlotPropertyType.Butterfly, message);
				slot.AddProperty(TileSlotPropertyType.Butterfly, property);
			}
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
		}

		public bool UpdatesOnTouchUp() {
			return false;
		}
	}

	/// <summary>
	/// Toggles the region typed into worldField on each touched slot's chain property, and keeps
	/// appBoard.regionToChainMap, which maps each region to the chain properties that list it, in
	/// step.
	/// </summary>
	public class BoardToolTileSlotPropertyChain : IBoardTool {
		public int world;
		public InputField worldField;

		public BoardToolTileSlotPropertyChain() {
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
			// The region is read again on every move, so editing the field mid-drag takes effect
			// at once; Convert.ToInt32 throws on text that is not an integer.
			world = Convert.ToInt32(worldField.text);

			AppPuzzleBoard appBoard = (AppPuzzleBoard)board;
			TileSlotPropertyChain chain = null;
			TileSlotPropertyType type = TileSlotPropertyType.Chain;

			// There are three cases: with no chain, one is created holding just this region; a
			// chain already listing the region drops it; any other chain gets the region added.
			chain = slot.Property<TileSlotPropertyChain>(type);

			Dictionary<int, HashSet<TileSlotPropertyChain>> regionToChainMap = appBoard.regionToChainMap;

			if (chain == null) {

				// the region already has chains and none of them neighbors this slot, so skip creating a new chain
				if (regionToChainMap.ContainsKey(world) && !CanConnectToExistingChains(slot, board)) {
					return;
				}


				TileSlotPropertyChainMessage message = new TileSlotPropertyChainMessage();
				message.regions.Add(world);
				chain = (TileSlotPropertyChain)EditorTileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(type, message);
				chain.x = slot.X;
				chain.y = slot.Y;
				slot.AddProperty(type, chain);
				// Registering the chain here makes the region count as existing, so a region's
				// first chain may go anywhere while later ones must touch a neighbor that already
				// lists it.
				appBoard.AddToRegionChains(world, chain);
			} else if (chain.message.regions.Contains(world)) {
				// remove this region
				chain.message.regions.Remove(world);

				chain.UpdateRegions();

				// A chain left with no regions is taken off the slot, so touching a one-region
				// chain with its own region erases it.
				if (chain.message.regions.Count == 0) {
					slot.RemoveProperty(type);
				}

				HashSet<TileSlotPropertyChain> regionChains;
				regionToChainMap.TryGetValue(world, out regionChains);
				regionChains.Remove(chain);
				// Empty sets are removed from the map, so ContainsKey is false again and the next
				// chain of that region may start on any slot.
				if (regionChains.Count == 0) {
					regionToChainMap.Remove(world);
				}
			} else {
				// the region already has chains and none of them neighbors this slot, so skip adding the region
				if (regionToChainMap.ContainsKey(world) && !CanConnectToExistingChains(slot, board)) {
					return;
				}
				// add new region then recalculate regions
				chain.message.regions.Add(world);
				appBoard.AddToRegionChains(world, chain);
				chain.UpdateRegions();
			}
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
		}

		/// <summary>
		/// Returns true as soon as one neighbor has a chain property listing the current world.
		/// Neighbors without a chain are skipped, and a slot with no such neighbor gives false.
		/// </summary>
		public bool CanConnectToExistingChains(EditorTileSlot slot, IPuzzleBoard board) {
			bool connecting = false;
			foreach (TileSlot neighbor in slot.Neighbors) {
				// This check comes first, so Property is only asked for a chain that the neighbor
				// actually has.
				if (!neighbor.properties.ContainsKey(TileSlotPropertyType.Chain)) {
					continue;
				}
				TileSlotPropertyChain neighborChain = neighbor.Property<TileSlotPropertyChain>(TileSlotPropertyType.Chain);
				// This compares against the world value read by the latest TouchMovedOnSlot, so
				// that value must already be set when this is called.
				if (neighborChain.message.regions.Contains(world)) {
					connecting = true;
					break;
				}
			}

			return connecting;
		}

		public bool UpdatesOnTouchUp() {
			return false;
		}
	}
	
	/// <summary>
	/// Removes the properties of each touched slot through DestroyProperties, which also receives
	/// the board.
	/// </summary>
	public class BoardToolTileSlotPropertyEraser : IBoardTool {
		public BoardToolTileSlotPropertyEraser() {
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
			slot.DestroyProperties(board);
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
		}

		public bool UpdatesOnTouchUp() {
			return false;
		}
	}

	public class BoardToolTileSlotPropertyHoney : IBoardTool {
		public BoardToolTileSlotPropertyHoney() {
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
			TileSlotPropertyHoney honey = null;
			TileSlotPropertyType type = TileSlotPropertyType.Honey;
			honey = slot.Property<TileSlotPropertyHoney>(type);
			// Honey starts at count 1 and is added only when absent; touching a slot that already
			// has honey does not raise its count, unlike the trapped and wall brushes.
			if (honey == null) {
				TileSlotPropertyHoneyMessage message = new TileSlotPropertyHoneyMessage();
				message.count = 1;
				TileSlotProperty property = TileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(TileSlotPropertyType.Honey, message);
				slot.AddProperty(TileSlotPropertyType.Honey, property);
			}
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
		}

		public bool UpdatesOnTouchUp() {
			return false;
		}
	}

	/// <summary>
	/// Plate brush whose count is fixed at construction.
	/// </summary>
	public class BoardToolTileSlotPropertyPlate : IBoardTool {
		private int _count;

		public BoardToolTileSlotPropertyPlate(int count) {
			_count = count;
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
			TileSlotPropertyPlate plate = null;
			TileSlotPropertyType type = TileSlotPropertyType.Plate;
			plate = slot.Property<TileSlotPropertyPlate>(type);
			// A plate with the same count is left alone, and one with a different count is
			// replaced; for example, a count-1 plate painted by a count-2 brush ends up as a new
			// count-2 plate, not as 3.
			if (plate != null) {
				if (plate.message.count == _count) {
					return;
				} else {
					// remove the old property because the count differs.
					slot.RemoveProperty(type);
				}
			}
			TileSlotPropertyPlateMessage message = new TileSlotPropertyPlateMessage();
			message.count = _count;
			TileSlotProperty property = TileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(TileSlotPropertyType.Plate, message);
			slot.AddProperty(TileSlotPropertyType.Plate, property);
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
		}

		public bool UpdatesOnTouchUp() {
			return false;
		}
	}

	public class BoardToolTileSlotPropertyTrapped : IBoardTool {
		public BoardToolTileSlotPropertyTrapped() {
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
			TileSlotPropertyTrapped trapped = null;
			TileSlotPropertyType type = TileSlotPropertyType.Trapped;
			trapped = slot.Property<TileSlotPropertyTrapped>(type);
			// The first touch adds trapped with count 1, and every later move over a slot that
			// already has it calls IncrementCount, so dragging back and forth keeps raising it.
			if (trapped == null) {
				TileSlotPropertyTrappedMessage message = new TileSlotPropertyTrappedMessage();
				message.count = 1;
				TileSlotProperty property = TileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(TileSlotPropertyType.Trapped, message);
				slot.AddProperty(TileSlotPropertyType.Trapped, property);
			} else {
				trapped.IncrementCount();
			}
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
		}

		public bool UpdatesOnTouchUp() {
			return false;
		}
	}

	/// <summary>
	/// The wall property is looked up and stored under the wall type given at construction, so one
	/// brush instance handles one wall type and different wall types on a slot are kept apart.
	/// </summary>
	public class BoardToolTileSlotPropertyWall : IBoardTool {
		private bool _permanent;
		private TileSlotPropertyType _wallType;

		public BoardToolTileSlotPropertyWall(TileSlotPropertyType slotPropertyType) {
			// _permanent is never set anywhere else, so every wall this brush creates has
			// permanent set to false.
			_permanent = false;
			_wallType = slotPropertyType;
		}

		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
			TileSlotPropertyWall wall = null;
			wall = slot.Property<TileSlotPropertyWall>(_wallType);
			if (wall == null) {
				TileSlotPropertyWallMessage message = new TileSlotPropertyWallMessage();
				// The wall type is also written into the message as its int value.
				message.type = (int)_wallType;
				message.permanent = _permanent;
				message.count = 1;
				TileSlotProperty property = TileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(_wallType, message);
				slot.AddProperty(_wallType, property);
			} else {
				// Touching an existing wall of this type raises its count instead of adding a
				// second one.
				wall.IncrementCount();
			}
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board) {
		}

		public bool UpdatesOnTouchUp() {
			return false;
		}
	}
}
