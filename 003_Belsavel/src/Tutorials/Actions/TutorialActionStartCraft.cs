/*
 * Tutorial step that starts a configured craft on a board cell and optionally fertilizes it,
 * taking the craft id and fertilize flag from the message's craft info. Nothing is undone when it
 * ends.
 */
using Belsavel.CellBoard;
using Belsavel.Crafting;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionStartCraft : TutorialAction
	{
		#region Private Variables
		
		private TutorialActionCellInfo			_cellInfo;
		/// <summary>
		/// Copied from message.craftInfo in LoadFromMessage; protected, so derived steps can read
		/// them.
		/// </summary>
		protected int _craftId;
		protected bool _fertilize;

		#endregion //Private Variables
		
		#region Construction
		
		public TutorialActionStartCraft ()
		{
		}

		#endregion //Construction

		#region ITutorialAction Implementation

		public override void OnActionStarted()
		{
			var cell = _cellInfo.GetCell();

			if( cell == null )
				return;
			
			var craftBehaviour = cell.GetComponent<CraftCellBehaviour>();
			
			if( craftBehaviour == null ) 
				return;
			
			// Fertilize runs only after StartCraft and only when the message set the flag. A
			// missing cell or CraftCellBehaviour skips both.
			craftBehaviour.StartCraft(_craftId);

			if (_fertilize)
			{
				craftBehaviour.Fertilize();
			}
		}
		
		public override void OnActionEnded()
		{
			//No undo
		}
		
		public override void LoadFromMessage(TutorialActionMessage message)
		{
			_cellInfo = new TutorialActionCellInfo(message);
			_craftId = message.craftInfo.craftId;
			_fertilize = message.craftInfo.fertilize;
			
			base.LoadFromMessage(message);
		}
		
		#endregion //ITutorialAction Implementation
	}
}
