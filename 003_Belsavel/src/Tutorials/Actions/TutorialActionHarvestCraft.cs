/*
 * Tutorial step that harvests the craft on a configured cell when it starts; nothing is undone
 * when it ends.
 */
using Belsavel.CellBoard;
using Belsavel.Crafting;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionHarvestCraft : TutorialAction
	{
		#region Private Variables

		private TutorialActionCellInfo			_cellInfo;

		#endregion //Private Variables

		#region Construction
		
		public TutorialActionHarvestCraft()
		{
			
		}

		#endregion //Construction

		#region ITutorialAction Implementation

		public override void OnActionStarted()
		{
			// Returns quietly when the cell cannot be resolved or lacks a CraftCellBehaviour, so
			// the step then does nothing.
			var cell = _cellInfo.GetCell();

			if( cell == null )
				return;
			
			var craftBehaviour = cell.GetComponent<CraftCellBehaviour>();
			
			if( craftBehaviour == null ) 
				return;
			
			craftBehaviour.HarvestCraft();
			
		}
		
		public override void OnActionEnded()
		{
			//No undo
		}
		
		/// <summary>
		/// Builds the cell lookup read by OnActionStarted; it must be called before the step
		/// starts.
		/// </summary>
		public override void LoadFromMessage(TutorialActionMessage message)
		{
			_cellInfo = new TutorialActionCellInfo(message);
			
			base.LoadFromMessage(message);
		}
		
		#endregion //ITutorialAction Implementation
	}
}
