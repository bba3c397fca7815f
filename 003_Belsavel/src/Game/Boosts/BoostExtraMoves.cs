/*
 * Instant boost that adds Item.bonusAmount moves to the game and spends one unit. It ignores the
 * slot and board and reports success without a quantity check.
 */
using Belsavel.Puzzle;

namespace Belsavel.Game.Boosts
{
	public class BoostExtraMoves : IBoost
	{		
		private AppItemMessage _item;
		
		public AppItemMessage Item {
			get {
				return _item;
			}
			set {
				_item = value;
			}
		}
		
		public string BoostIconName()
		{
			return "boost_5moves.png";
		}
		
		public UseMethod GetUseMethod()
		{
			return UseMethod.UseMethodInstant;
		}
		
		public bool AttemptToUse( TileSlot slot = null, AppBoardController boardController = null )
		{
			Singleton<AppGameController>.Instance.AddMovesToGame( (int) Item.bonusAmount );
			
			BoostController.Instance.RemoveSingleBoost(this);
			
			return true;
		}
	}
}
