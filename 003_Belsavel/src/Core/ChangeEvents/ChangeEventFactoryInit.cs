/*
 * Registers a wrapper type with ChangeEventFactory for each of fifteen change event message types;
 * ten of them share the generic CellChangeEvent, while the other five get dedicated wrapper
 * classes.
 */
using Belsavel.GlobalCraftQueue;
using Belsavel.CellBoard;
using UnityEngine;

namespace Belsavel.Core.ChangeEvents {
	/// <summary>
	/// Holds only this one-time registration; a message type that is not listed in Init gets no
	/// mapping from this class, so a new message type needs its own line there.
	/// </summary>
	public static class ChangeEventFactoryInit {

		/**
		 * Registers generic ChangeEvent wrappers for easy extending ChangeEvent types
		 */
		public static void Init() {
			// Cell additions, upgrades, global craft fertilizing and storing, and storing a cell
			// craft queue item map to their own wrapper types; every other message here uses
			// CellChangeEvent.
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(AddCellChangeEventMessage), typeof(AddCellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(FertilizeBuildingChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(MoveCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(SellCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(StoreCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(TapOnCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(UnstoreCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(UpgradeCellChangeEventMessage), typeof(UpgradeCellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(FertilizeCraftChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(HarvestCraftChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(StartCraftChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(FertilizeGlobalCraftChangeEventMessage), typeof(FertilizeGlobalCraftChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(SellItemFromStorageChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(StoreGlobalCraftChangeEventMessage), typeof(StoreGlobalCraftChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(StoreCellCraftQueueItemChangeEventMessage), typeof(StoreCellCraftQueueItemChangeEvent));
		}	
	}
}
