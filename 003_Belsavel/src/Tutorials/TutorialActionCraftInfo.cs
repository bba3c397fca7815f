/*
 * Holds craft parameters (craft id, item id, quantity and the fertilize flag) copied from a
 * message's craftInfo; ToString joins them with commas.
 */
namespace Belsavel.Tutorials {
	public class TutorialActionCraftInfo : ITutorialActionInfo {

		#region Initialization

		public TutorialActionCraftInfo() {
		}

		public TutorialActionCraftInfo( TutorialActionMessage message ) {
			LoadFromMessage( message );
		}

		#endregion

		#region Properties

		public int CraftId { get; private set; }


		public int ItemId { get; private set; }


		public int Quantity { get; private set; }


		public bool Fertilize { get; private set; }

		#endregion

		#region Public Methods
		public virtual void LoadFromMessage( TutorialActionMessage message ) {
			// When craftInfo is missing, the properties keep their current values, which for a new
			// instance are 0 and false.
			if ( message.craftInfo == null ) {
				return;
			} else {
				CraftId = message.craftInfo.craftId;
				ItemId = message.craftInfo.itemId;
				Quantity = message.craftInfo.quantity;
				Fertilize = message.craftInfo.fertilize;
			}
		}

		public override string ToString() {
			return string.Format( "{0}, {1}, {2}, {3}", CraftId, ItemId, Quantity, Fertilize );
		}

		#endregion

	}
}
